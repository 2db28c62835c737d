using System;
using System.Security.Cryptography;

namespace GeneralLibs
{
    /// <summary>
    /// Sinh Guid tăng dần theo thời gian cho khóa chính của các dòng mới, để các dòng thêm sau
    /// nằm sau trong chỉ mục của SQL Server (SQL Server so uniqueidentifier theo 6 byte cuối trước).
    /// </summary>
    public static class CustomGuid
    {
        private static readonly RNGCryptoServiceProvider _Rng = new RNGCryptoServiceProvider();
        private static readonly object _Lock = new object();
        private static long _LastTicks = 0;

        /// <summary>
        /// Guid mới, tăng dần theo kiểu SQL Server (phần thời gian ở cuối)
        /// </summary>
        public static Guid NewSequentialId()
        {
            return NewSequentialId(SequentialGuidType.SequentialAtEnd);
        }

        private static Guid NewSequentialId(SequentialGuidType guidType)
        {
            byte[] randomBytes = new byte[10];
            long timestamp;
            lock (_Lock)
            {
                _Rng.GetBytes(randomBytes);
                // Các Guid sinh trong cùng một tick vẫn tăng dần
                timestamp = DateTime.UtcNow.Ticks / 10000L;
                if (timestamp <= _LastTicks) timestamp = _LastTicks + 1;
                _LastTicks = timestamp;
            }

            byte[] timestampBytes = BitConverter.GetBytes(timestamp);
            if (BitConverter.IsLittleEndian) Array.Reverse(timestampBytes);

            byte[] guidBytes = new byte[16];
            switch (guidType)
            {
                case SequentialGuidType.SequentialAsString:
                case SequentialGuidType.SequentialAsBinary:
                    Buffer.BlockCopy(timestampBytes, 2, guidBytes, 0, 6);
                    Buffer.BlockCopy(randomBytes, 0, guidBytes, 6, 10);
                    // Guid(byte[]) đọc 4 byte đầu và 2 cặp byte sau theo little-endian
                    if (guidType == SequentialGuidType.SequentialAsString && BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(guidBytes, 0, 4);
                        Array.Reverse(guidBytes, 4, 2);
                    }
                    break;
                default:
                    Buffer.BlockCopy(randomBytes, 0, guidBytes, 0, 10);
                    Buffer.BlockCopy(timestampBytes, 2, guidBytes, 10, 6);
                    break;
            }
            return new Guid(guidBytes);
        }
    }
}
