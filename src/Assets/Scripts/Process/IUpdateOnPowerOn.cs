/// <summary>
/// A single parameterless method that implementers provide; callers decide when it runs.
/// </summary>
public interface IUpdateOnPowerOn
{
    void UpdateOnPowerOn();
}
