using System;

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

            /// <summary>
            /// Đối tượng theo dõi đăng ký với ISubject
            /// </summary>
            public interface IObserver
            {
            }
        }
    }
}
