/*
 * Declares an empty public class that holds no members or state.
 */
using Dorrinex.Diagnostics;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    public class Common
    {

    }
}
