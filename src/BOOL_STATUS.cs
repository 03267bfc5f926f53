/// <summary>
/// Boolean stored as an integer, with false as 0 and true as 1.
/// </summary>
public enum BOOL_STATUS
{
	BOOL_FALSE = 0,
	BOOL_TRUE = 1
}
