/// <summary>
/// Declares no members; implementers share only the type.
/// </summary>
public interface IEmuProcess
{
}
