/*
 * Handles the Word ribbon buttons for report documents. A document counts as a report when a
 * content.xml file sits next to it. Most buttons only pass a macro name to the inherited RunMakro.
 * The Verfahrensdokumentation import starts with a path from a macro in Verfahrensdoku.dot and
 * takes the form name from that form's own content.xml. It then lets the user confirm the choice
 * in VDAuswahlDialog, rejects a locked file, and hands the validated path to a macro in the other
 * template. ReadCoreOfContentXml turns the kopf and bereich elements into a small dictionary that
 * IsVDType and ShowBestandsmanager read.
 */
using Microsoft.Office.Interop.Word;
using System;

namespace Dorrinex.App.AddIns.Word
{
    /// <summary>
    /// Functions for 'Bericht'.
    /// </summary>
    /// <remarks>
    /// Ribbon callback methods
    /// contain prefix 'OnBt' in their name.
    /// </remarks>
    public class RibbonFunctionsBericht : RibbonFunctions
    {
        public RibbonFunctionsBericht(Application application)
            : base(application)
        {
        }

        protected override string WordAddInFileName
        {
            // Overrides the base property with a fixed template name for this document kind.
            get { return "BILANZex.dot"; }
        }

        public override bool IsVisible()
        {
            // The group is shown whether or not a document is open.
            return true;
        }

        public override bool IsDocumentType()
        {
            // Checked first so that ActiveDocument.Path is never read when no document is active.
            if (!IsDocumentActive())
                return false;

            // content.xml should be present
            if (System.IO.File.Exists(
                String.Format("{0}{1}content.xml", _application.ActiveDocument.Path, _application.PathSeparator)))
                return true;

            return false;
        }



        #region Verfahrensdokumentation

        public bool IsVDType()
        {
            // The && short-circuit means content.xml is only parsed after IsDocumentType has found
            // it, and the match on bereich is exact and case-sensitive.
            if (IsDocumentType() && ReadCoreOfContentXml()["bereich"] == "Verfahrensdokumentation")
                return true;

            return false;
        }

        /// <summary>
        /// Throws if content.xml is missing or lacks dorrinexdef, kopf, bereich or the mandant and
        /// jahr attributes. Callers rely on IsDocumentType having found the file first.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> ReadCoreOfContentXml(string contentXml = "")
        {
            var result = new System.Collections.Generic.Dictionary<string, string>();

            // The default path joins with a backslash, while IsDocumentType uses the application's
            // PathSeparator.
            if (contentXml == "") contentXml = _application.ActiveDocument.Path + "\\content.xml";

            System.Xml.Linq.XElement dorrinexdef = System.Xml.Linq.XDocument
                .Load(contentXml)
                .Element("dorrinexdef");

            //Read Name, Mandant, Jahr
            System.Xml.Linq.XElement kopf = dorrinexdef.Element("kopf");
            result.Add("mandant", kopf.Attribute("mandant").Value);
            result.Add("jahr", kopf.Attribute("jahr").Value);
            // Value is the concatenated text content of kopf; its attributes are not part of it.
            result.Add("name", kopf.Value);

            System.Xml.Linq.XElement bereich = dorrinexdef.Element("bereich");
            result.Add("bereich", bereich.Value);

            return result;
        }

        private bool LinkVDAndImportData()
        {
            // The macro's return value becomes the path that the dialog shows first.
            string formularPath = RunMakroInOtherDot("Verfahrensdoku.dot", "GetMappedVDFormular");
            string formularName = "";
            // The name is only looked up for a path ending in steuer.docx, so X\steuer.docx maps
            // to X\content.xml. The match is case-sensitive, and formularName stays empty when
            // that file is absent.
            if (formularPath.EndsWith("steuer.docx"))
            {
                string contentXml = formularPath.Replace("steuer.docx", "content.xml");
                if (System.IO.File.Exists(contentXml))
                    ReadCoreOfContentXml(contentXml).TryGetValue("name", out formularName);
            }
            var vdDialog = new VDAuswahlDialog(_application, formularPath, formularName);
            // Cancel returns false; Ignore and any other result return true, so
            // OnBtVdImportAndRefresh still refreshes for them.
            switch (vdDialog.ShowDialog())
            {
                case System.Windows.Forms.DialogResult.Cancel:
                    return false;
                case System.Windows.Forms.DialogResult.OK:
                    formularPath = vdDialog.GetFormularPath();
                    formularName = vdDialog.GetFormularName();
                    // The lock test runs before the import so the user gets a readable message
                    // instead of a failure inside the macro.
                    if (IsFileCurrentlyUsed(formularPath))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            $"\"{formularName}\" ist im Moment geöffnet. Bitte schließen Sie das Dokument und wiederholen den Vorgang.",
                            "DORRINEX",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1
                        );
                        return false;
                    }
                    else
                    {
                        return ImportDataFromVD(formularPath);
                    }
                case System.Windows.Forms.DialogResult.Ignore:
                    return true;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns true when the file cannot be opened for writing. Any exception counts as in use,
        /// including one for a missing file or an empty path.
        /// </summary>
        private bool IsFileCurrentlyUsed(string file)
        {
            try
            {
                //don't get out confused: if IsReadOnly is set to true, then it can't be used because its protected ATM
                System.IO.FileInfo f = new System.IO.FileInfo(file);
                // Clearing the read-only flag is a lasting change to the file's attributes, not
                // just a test.
                f.IsReadOnly = false;

                // normally we'd use f.Create() but in this case it would just throw an exception because its already in use
                new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Write).Close();
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends mandant, jahr and bereich from content.xml to the macro and returns its string
        /// result. The result is a location that OnBtVdInsertPlaceholder turns into a path.
        /// </summary>
        internal string ShowBestandsmanager()
        {
            var content = ReadCoreOfContentXml();
            return RunMakroWithParamsAndReturn("ShowBestandsmanager",
                        new object[] { content["mandant"]
                             , content["jahr"]
                             , content["bereich"]
                        });
        }

        private bool ImportDataFromVD(string inputFormular)
        {
            // Trimming first makes a whitespace-only selection count as empty.
            inputFormular = inputFormular.Trim();
            if (inputFormular == "")
            {
                System.Windows.Forms.MessageBox.Show(
                    "Kein Dokument ausgewählt. Die Aktualisierung wird an dieser Stelle abgebrochen.",
                    "DORRINEX",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
                return false;
            }
            if (!System.IO.File.Exists(inputFormular))
            {
                System.Windows.Forms.MessageBox.Show(
                    "Die ausgewählte Datei existiert nicht. Die Aktualisierung wird an dieser Stelle abgebrochen.",
                    "DORRINEX",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
                return false;
            }
            // The extension test ignores case via ToLower. Both branches minimize the window first
            // and then run the same import macro, but a non-.docx file needs the user's Yes.
            if (inputFormular.ToLower().EndsWith(".docx"))
            {
                RunMakro("DoWindowMinimize");
                RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuImportInputFile", inputFormular);
                return true;
            }
            else if (System.Windows.Forms.MessageBox.Show(
                                    "Die ausgewählte Datei hat nicht das .docx-Format. Fortfahren?",
                                    "DORRINEX",
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Exclamation
                        ) == System.Windows.Forms.DialogResult.Yes)
            {
                RunMakro("DoWindowMinimize");
                RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuImportInputFile", inputFormular);
                return true;
            }
            // Reached when the user answers No to the format question.
            return false;
        }
        #endregion

        /// <summary>
        /// Uses the same macro that OnBtVdImportAndRefresh runs after a successful import.
        /// </summary>
        public override void OnRefresh()
        {
            RunMakro("AlleDokumenteAktualisierenEx");
        }

        /// <summary>
        /// Each OnBt handler here forwards a fixed macro name and ignores any result.
        /// </summary>
        public void OnBtReportComment()
        {
            RunMakro("starteErlauet");
        }

        public void OnBtReportEdit()
        {
            RunMakro("starteUeberarbeiten");
        }

        /// <summary>
        /// Dotted macro names such as EinfügenMarke.main are passed unchanged.
        /// </summary>
        public void OnBtReportInsertFields()
        {
            RunMakro("EinfügenMarke.main");
        }

        public void OnBtReportAnalyseFields()
        {
            RunMakro("aktualisierungsFelder");
        }

        public void OnBtReportSection()
        {
            RunMakro("Abschnittsverwaltung");
        }

        public void OnBtNewMark()
        {
            RunMakro("EinfuegenMarke");
        }

        public void OnBtMarkChoice()
        {
            RunMakro("LoescheMarke");
        }

        public void OnBtPrevMark()
        {
            RunMakro("PrevMarke");
        }

        public void OnBtNextMark()
        {
            RunMakro("NextMarke");
        }

        public void OnBtChecklist()
        {
            RunMakro("StarteCheckListe");
        }

        public void OnBtProperties()
        {
            RunMakro("StarteAdmin");
        }

        public void OnBtShowHide()
        {
            RunMakro("SichtbarToogle");
        }

        public void OnBtReports()
        {
            RunMakro("AnlListWahl.main");
        }

        public void OnBtJw()
        {
            RunMakro("Jahreswechsel");
        }

        public void OnBtVdImport()
        {
            // The boolean result is discarded; only the variant below uses it.
            LinkVDAndImportData();
        }

        public void OnBtVdImportAndRefresh()
        {
            // Refreshes when LinkVDAndImportData returns true, which includes a dialog closed with
            // Ignore.
            if (LinkVDAndImportData())
                RunMakro("AlleDokumenteAktualisierenEx");
        }

        public void OnBtSplitVd()
        {
            // Same behaviour as OnBtVdImportAndRefresh.
            OnBtVdImportAndRefresh();
        }

        public void OnBtVdInsertPlaceholder()
        {
            var path = ShowBestandsmanager();
            // Only the first item of the returned pair is passed on, resolved against the active
            // document's folder.
            path = VDAuswahlDialog.GetPathAndNameFromUrl(path, _application.ActiveDocument.Path).Item1;
            RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuAdminInsertPlaceholderADD", path, "");
        }

        public void OnBtVdInsertPlaceholderFromLastPath()
        {
            // Same macro as OnBtVdInsertPlaceholder, but with an empty path and without opening
            // the Bestandsmanager.
            RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuAdminInsertPlaceholderADD", "", "");
        }

        public void OnBtVdEditTableProps()
        {
            RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuAdminEditTablePropertiesADD");
        }

        public void OnBtVdClearInputs()
        {
            RunMakroInOtherDot("Verfahrensdoku.dot", "gVerfDokuClearInputs2");
        }

    }
}
