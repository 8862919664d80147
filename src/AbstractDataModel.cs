/// <summary>
/// Base for the data a screen controller is initialised with (see AbstractScreenControllerInit).
/// </summary>
public abstract class AbstractDataModel
{
}
