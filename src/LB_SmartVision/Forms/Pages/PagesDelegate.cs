/*
 * Delegate type taking the name of the settings page to remove.
 */
namespace LB_SmartVision.Forms.Pages
{
    public delegate void RemoveSettingPage(string name);
}
