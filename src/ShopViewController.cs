/// <summary>
/// The podium turner of the car shop.
/// </summary>
public class ShopViewController : ViewCarController
{
}
