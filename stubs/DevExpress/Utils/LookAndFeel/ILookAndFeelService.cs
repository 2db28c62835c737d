// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.LookAndFeel.DesignService
{
    public interface ILookAndFeelService
    {
        void InitializeRootLookAndFeel(UserLookAndFeel lookAndFeel);
    }
}
