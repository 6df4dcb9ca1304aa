namespace FenviRex.CommonControls.UI.ViewLayoutManagement
{
    public interface IViewLayoutManager
    {
        bool IsControlDown();
        void ZoomIn();
        void ZoomOut();
    }
}
