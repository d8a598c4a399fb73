// Stand-in for the HSUCF control library's validation contract: controls that a validating button checks.
namespace HSUCF.Controls
{
    public interface IHSValidate
    {
        /// <summary>Raises the control's HSValidating and returns its result.</summary>
        bool HSValidate(out string errorMessage);
    }
}
