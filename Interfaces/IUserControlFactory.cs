using IUC;

namespace IUCFactory
{
    /// <summary>
    /// Creates one kind of panel; UserControlManager finds the factory by name.
    /// </summary>
    public interface IUserControlFactory
    {
        IUserControl CreateUserControl();
    }
}
