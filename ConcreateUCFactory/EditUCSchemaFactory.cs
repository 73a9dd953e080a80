/*
 * Produces a fresh EditUCSchema per call, seen by callers only as an IUserControl.
 */
using IUC;
using IUCFactory;
using ConcreateUC;

namespace ConcreateUCFactory
{
    public class EditUCSchemaFactory : IUserControlFactory
    {
        public IUserControl CreateUserControl()
        {
            return new EditUCSchema();
        }
    }
}
