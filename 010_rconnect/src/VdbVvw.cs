/*
 * Serves as a base IVdbVvw implementation whose operations all return -1 without reading their
 * arguments, so a subclass supplies behavior by overriding the virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RConnect.Definitions;

namespace rconnect
{
    public class VdbVvw : IVdbVvw
    {
        // Constructors
        public VdbVvw()
        {
        }

        private void DoNothing()
        {
            return;
        }

        /// <summary>
        /// Null or empty antraege changes nothing here; the result stays -1.
        /// </summary>
        public virtual int AbholungPOZ(IEnumerable<IVdbVvwRecht> antraege)
        {
            return -1;
        }

        public virtual int AbrufRechteListe(IEnumerable<IVdbVvwRecht> antraege)
        {
            return -1;
        }

        public virtual int Beleganzeige(IEnumerable<IVdbVvwRecht> antraege, IDictionary<string, string> variablen)
        {
            return -1;
        }

        public virtual int UebertragungVdbVvwBRM(IEnumerable<IVdbVvwRecht> antraege)
        {
            return -1;
        }

        public virtual int StornierungStKtoBRM(IEnumerable<IVdbVvwRecht> antraege)
        {
            return -1;
        }

        /// <summary>
        /// Empty hook that a subclass overrides to release its own resources when disposing is
        /// true.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Runs after the virtual cleanup, so finalization is suppressed only if Dispose(true)
            // returns without throwing.
            GC.SuppressFinalize(this);
        }
    }
}
