/// <summary>
/// States of a screen: its items play in (Entry), it takes input (Settled), they play out (Exit), or
/// a scroll screen follows a drag (Moving).
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
	Entry,
	Settled,
	Exit,
	Moving
}
