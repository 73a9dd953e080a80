/*
 * Returns a newly created EditUCPortType each time, typed only as the IUserControl interface.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCPortTypeFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCPortType();
        }
    }
}
