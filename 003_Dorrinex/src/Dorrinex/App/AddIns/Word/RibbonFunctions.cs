using Microsoft.Office.Interop.Word;
using System;

namespace Dorrinex.App.AddIns.Word
{
    /// <summary>
    /// The ribbon functions of a kind of document, carried out by the macros of its Word add-in
    /// template.
    /// </summary>
    public abstract class RibbonFunctions
    {
        protected Application _application;

        protected RibbonFunctions(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// The Word add-in template whose macros the functions run.
        /// </summary>
        protected abstract string WordAddInFileName { get; }

        public virtual bool IsVisible()
        {
            return true;
        }

        public virtual bool IsDocumentType()
        {
            return IsDocumentActive();
        }

        public virtual void OnRefresh()
        {
        }

        public bool IsDocumentActive()
        {
            return _application.ActiveDocument != null;
        }

        public object RunMakro(string name)
        {
            return _application.Run(WordAddInFileName + "!" + name);
        }

        /// <summary>
        /// Runs a macro of another template and gives its answer as text.
        /// </summary>
        public string RunMakroInOtherDot(string dotFile, string macro, params object[] args)
        {
            return Convert.ToString(_application.Run(dotFile + "!" + macro, args));
        }

        public string RunMakroWithParamsAndReturn(string macro, object[] args)
        {
            return Convert.ToString(_application.Run(WordAddInFileName + "!" + macro, args));
        }
    }
}
