/*
 * Each CreateUserControl call constructs a separate EditUCBindingOperation, so no two calls share
 * an instance.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCBindingOperationFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCBindingOperation();
        }
    }
}
