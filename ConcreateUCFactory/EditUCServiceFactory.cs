/*
 * Creates a new EditUCService whenever CreateUserControl runs, returning it as IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCServiceFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCService();
        }
    }
}
