/*
 * Computes a CRC-16 with polynomial 0x1021 from a 256-entry lookup table built once in the
 * constructor, starting from 0xFFFF and feeding each byte in most-significant-bit first.
 */
using System;

/// <summary>Create a CRC-16 CCITT checksum in .NET (QR-Code extension)</summary>

class CRC16CCITT
{
	private const ushort polynomial = 0x1021;
	private ushort[] table = new ushort[256];

	public CRC16CCITT()
	{
		for (ushort i = 0; i < table.Length; ++i)
		{
			ushort value = 0;
			ushort temp = (ushort)(i << 8);
			for (byte j = 0; j < 8; ++j)
			{
				if (((value ^ temp) & 0x8000) != 0)
				{
					value = (ushort)((value << 1) ^ polynomial);
				}
				else
				{
					value <<= 1;
				}
				temp <<= 1;
			}
			table[i] = value;
		}
	}

	public ushort ComputeChecksum(byte[] bytes)
	{
		ushort crc = 0xffff;
		byte th;
		foreach (byte b in bytes)
		{
			th = (byte)((crc >> 8) ^ b);
			crc = (ushort)((crc << 8) ^ table[th]);
		}
		return crc;
	}

	public byte[] ComputeChecksumBytes(byte[] bytes)
	{
		ushort crc = ComputeChecksum(bytes);
		// GetBytes follows the machine's byte order, so on little-endian systems the low byte of
		// the checksum comes first.
		return BitConverter.GetBytes(crc);
	}
}
