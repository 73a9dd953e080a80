/*
 * Supplies callers of IUserControlFactory with a freshly constructed EditUCDefinition on each
 * request.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCDefinitionFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCDefinition();
        }
    }
}
