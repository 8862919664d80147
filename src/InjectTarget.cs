/// <summary>
/// A class whose [Inject] fields are filled as soon as it is constructed, like InjectReceiver.
/// </summary>
public abstract class InjectTarget : InjectReceiver
{
}
