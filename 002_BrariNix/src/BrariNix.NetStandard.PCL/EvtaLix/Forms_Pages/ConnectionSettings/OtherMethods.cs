/*
 * Declares one interface whose only member, Close_App, takes no arguments and returns nothing.
 */
namespace OtherMethods
{
    public interface IMethods
    {
        void Close_App();
    }
}
