/*
 * Constructs a distinct EditUCPortTypeOperation on every call, exposing it to callers through
 * IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCPortTypeOperationFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCPortTypeOperation();
        }
    }
}
