namespace FenviRex.ModalContentPresenter
{
    /// <summary>
    /// Creating one forces the assembly that holds FenviRex.ModalContentPresenter to load.
    /// </summary>
    public class ModalContentPresenterHack
    {
    }
}
