using System.Web.Services.Description;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IUC
{
    /// <summary>
    /// An editing panel that UserControlManager fills with data and loads into a page.
    /// </summary>
    public interface IUserControl
    {
        void UCRemove(Panel panel);

        string UCInit(Panel panel, Page page, string controlName);

        void UCInitData(ServiceDescription wsdl, string controlName, string controlFatherName);
    }
}
