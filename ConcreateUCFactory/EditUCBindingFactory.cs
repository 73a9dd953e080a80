/*
 * Creates a new EditUCBinding on every CreateUserControl call, returned as an IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCBindingFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCBinding();
        }
    }
}
