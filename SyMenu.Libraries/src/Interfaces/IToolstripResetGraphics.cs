/*
 * Declares one parameterless method for implementers to reset their graphics.
 */
namespace SyMenu.Libraries.Interfaces
{
    public interface IToolstripResetGraphics
    {
        void ResetGraphics();
    }
}
