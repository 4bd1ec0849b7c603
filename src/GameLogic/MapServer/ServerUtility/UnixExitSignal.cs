/*
 * Turns SIGTERM and SIGINT into a single Exit event, cancelling the runtime's default termination
 * so that subscribers control shutdown.
 */
using System;
using System.Runtime.InteropServices;

namespace ServerUtility
{
    public class UnixExitSignal
    {
        public event EventHandler Exit;

        /// <summary>
        /// Kept in fields for the object's lifetime, since disposing a registration unregisters its
        /// handler.
        /// </summary>
        PosixSignalRegistration term;
        PosixSignalRegistration interrupt;

        public UnixExitSignal()
        {
            term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Handle);
            interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Handle);
        }

        private void Handle(PosixSignalContext context)
        {
            context.Cancel = true;
            Exit?.Invoke(this, EventArgs.Empty);
        }
    }
}
