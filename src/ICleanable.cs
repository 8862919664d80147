/// <summary>
/// Declares one parameterless Cleanup method for implementers to provide.
/// </summary>
public interface ICleanable
{
    void Cleanup();
}
