/// <summary>
/// Base of the master data types.
/// </summary>
public class MasterBase
{
}
