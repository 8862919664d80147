/// <summary>
/// Popup view model in which back and hardware back both close the view, while Customization first
/// closes an open VMGarageMain and then closes this view and switches to the "Customization" scene.
/// </summary>
public class VMChristmasPopup : ViewModelAbstract
{
  public VMChristmasPopup() { }

  #region ViewModelAbstract

  protected override void OnBackEvent() {
    Close();
  }

  public void Customization() {
    VMGarageMain garage = UIRootManager.GetView<VMGarageMain>();
    if (garage != null) {
      garage.View.Close();
    }
    View.CloseAndChangeScene("Customization");
  }

  protected override void OnHardwareBackEvent() {
    OnBackEvent();
  }

  #endregion // ViewModelAbstract

  #region Private methods

  private void Close() {
    View.Close();
  }

  #endregion // Private methods
}
