/*
 * Returns a newly constructed HtmlUC on every call, typed as IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class HtmlUCFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new HtmlUC();
        }
    }
}
