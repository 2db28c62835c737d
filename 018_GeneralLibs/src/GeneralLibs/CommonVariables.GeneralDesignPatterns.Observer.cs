using System;

using Aspose.Cells;
using SP.Kho.BanLe;
using System.Collections.Concurrent;

namespace GeneralLibs
{
    namespace DesignPatterns
    {
        namespace Observer
        {
            /// <summary>
            /// Observers sign up here; this interface declares no way to remove one.
            /// </summary>
            public interface ISubject
            {
                void RegisterInterest(IObserver obs);
            }
        }
    }
}
