/*
 * Builds a new EditUCMessage per CreateUserControl call and hands it back as IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCMessageFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCMessage();
        }
    }
}
