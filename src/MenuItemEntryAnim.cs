/// <summary>
/// The item's animation when its screen comes in.
/// </summary>
public class MenuItemEntryAnim : MenuItemAnim
{
}
