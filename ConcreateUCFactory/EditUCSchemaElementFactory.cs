/*
 * Each CreateUserControl call yields a new EditUCSchemaElement, with nothing cached between calls.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCSchemaElementFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCSchemaElement();
        }
    }
}
