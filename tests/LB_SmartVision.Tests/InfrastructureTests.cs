/*
 * Checks ObservableConcurrentDictionary's key and event rules and PausableHeartbeatAsync's
 * ticking, pausing, resuming and stopping, each test on its own fresh instance. The dictionary
 * test records every DictionaryChanged type in order, so the final list pins down which operations
 * raise events and which do not.
 */
using LB_SmartVision;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// ObservableConcurrentDictionary's rules and PausableHeartbeatAsync.
    /// </summary>
    public class InfrastructureTests
    {
        [Fact]
        public void DictionaryRaisesEventsAsItsCommentsSay()
        {
            var dic = new ObservableConcurrentDictionary<string, int>();
            var changes = new List<string>();
            dic.DictionaryChanged += (s, e) => changes.Add(e.ChangeType.ToString());

            Assert.True(dic.TryAdd("Flow", 1));
            Assert.True(dic.TryAdd("Flow", 2));           // existing key: overwritten, no event
            Assert.Equal(2, dic["Flow"]);
            Assert.True(dic.ContainsKey("flow"));         // string keys ignore case
            Assert.True(dic.TryGetValue("flow", out int value));
            Assert.Equal((2, 2), (value, dic["FLOW"]));
            Assert.True(dic.TryRename("Flow", "Flow2"));
            Assert.Equal(2, dic["Flow2"]);
            dic["New"] = 3;                               // a new key through the indexer is added
            Assert.False(dic.TryRename("New", "Flow2"));  // a taken name renames nothing
            Assert.Equal((3, 2), (dic["New"], dic["Flow2"]));
            dic.Clear();
            Assert.Empty(dic);
            // Five events: the overwrite raises none, the rename one, the indexer add one, and
            // Clear one Removed for each of its two keys.
            Assert.Equal(new[] { "Added", "Renamed", "Added", "Removed", "Removed" }, changes);
        }

        [Fact]
        public async Task HeartbeatTicksPausesResumesAndStops()
        {
            int ticks = 0;
            // Ticks are counted with Interlocked because the callback may run on another thread
            // while the test reads the count.
            var heartbeat = new PausableHeartbeatAsync(() => { Interlocked.Increment(ref ticks); return Task.CompletedTask; }, TimeSpan.FromMilliseconds(20));
            await Task.Delay(300);
            Assert.True(ticks > 2);

            // The count is taken after a 100 ms settle so a tick already under way when Pause is
            // called is not held against the pause.
            heartbeat.Pause();
            await Task.Delay(100);
            int paused = ticks;
            await Task.Delay(200);
            Assert.Equal(paused, ticks);

            heartbeat.Resume();
            await Task.Delay(200);
            Assert.True(ticks > paused);

            // Once StopAsync has completed, no further ticks may occur.
            await heartbeat.StopAsync();
            int stopped = ticks;
            await Task.Delay(100);
            Assert.Equal(stopped, ticks);
        }
    }
}
