/*
 * Loads a factory class by name from a separately loaded assembly, asks it for a user control, and
 * passes panel, page and WSDL calls straight to that control. The remove, init and data methods
 * use the control that the named constructor creates.
 */
using System.Reflection;
using IUC;
using IUCFactory;
using System.Web.Services.Description;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace UCManager
{
    public class UserControlManager
    {
        IUserControl userControl;
        IUserControlFactory factory;

        public UserControlManager() { }

        public UserControlManager(string name)
        {
            Assembly UCAssembly = Assembly.Load("ConcreateUCFactory");

            // For name "X" this creates ConcreateUCFactory.X. If that type is not found,
            // CreateInstance returns null, so the next line throws.
            factory = (IUserControlFactory)UCAssembly.CreateInstance("ConcreateUCFactory." + name);
            userControl = factory.CreateUserControl();
        }

        public void UCRemoveManager(Panel panel)
        {
            userControl.UCRemove(panel);
        }

        public string UCInitManager(Panel panel, Page page, string controlName)
        {
            return userControl.UCInit(panel, page, controlName);
        }

        public void UCInitDataManager(ServiceDescription wsdl, string controlName, string controlFatherName)
        {
            userControl.UCInitData(wsdl, controlName, controlFatherName);
        }
    }
}
