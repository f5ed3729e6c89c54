/// <summary>
/// The item's animation when its screen goes out.
/// </summary>
public class MenuItemExitAnim : MenuItemAnim
{
}
