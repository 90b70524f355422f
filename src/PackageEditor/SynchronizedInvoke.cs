using System;
using System.ComponentModel;

namespace PackageEditor
{
    internal static class SynchronizedInvoke
    {
        public static void Invoke(ISynchronizeInvoke sync, Action action)
        {
            // If no marshalling is required, then just dispatch the action directly.
            if (sync.InvokeRequired == false)
            {
                action();
                return;
            }

            // Blocks until the action finishes on the owning thread; Action takes no arguments.
            sync.Invoke(action, new object[0]);
        }
    }
}
