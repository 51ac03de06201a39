using System;

namespace SolFS
{
	public struct SolFSFormatFlag
	{
		/// <summary>fast format</summary>
		public const int ffFastFormat = 0x0001;
	}

	/// <summary>
	/// Each value is one bit, so attributes combine with | and are tested with &amp;.
	/// </summary>
	public struct SolFSFileAttribute
	{
		/// <summary>file</summary>
		public const int attrFile        = 0x0001;
		/// <summary>directory</summary>
		public const int attrDirectory   = 0x0002;
		/// <summary>uses data tree for data pages</summary>
		public const int attrDataTree    = 0x0004;
		/// <summary>individual file data compression</summary>
		public const int attrCompressed  = 0x0008;
		/// <summary>reserved for an individual encryption of files and folders</summary>
		public const int attrEncrypted   = 0x0010;
		/// <summary>symbolic file or directory link</summary>
		public const int attrSymLink     = 0x0020;
		/// <summary>need passphrase for read access to the file</summary>
		public const int attrSecret      = 0x1000;
		/// <summary> Any Attribute</summary>
		public const int attrAnyFile = -1;
	}

	public struct SolFSFindFileFlag
	{
		/// <summary>need full file path</summary>
		public const int ffNeedFullName  = 0x0001;
		/// <summary>need times creation, writing and access</summary>
		public const int ffNeedFileTimes = 0x0002;
		/// <summary>need precise file size</summary>
		public const int ffNeedFileSize  = 0x0004;
		/// <summary>visible as FAT file system</summary>
		public const int ffEmulateFAT    = 0x8000;
	}

	/// <summary>storage that raises the callbacks</summary>
	public class SolFSStorage
	{
	}

	/// <summary>
	/// Each callback has no return value; a handler reports its status by assigning the ref int
	/// Result.
	/// </summary>
	public delegate void SolFSCalculateHashEvent(SolFSStorage Sender, byte[] buffer, byte[] hashBuffer, ref int Result);
	public delegate void SolFSValidateHashEvent(SolFSStorage Sender, byte[] buffer, byte[] hashBuffer, ref bool Valid, ref int Result);
	public delegate void SolFSCloseFileEvent(SolFSStorage Sender, ref uint FileHandle, ref int Result);
	/// <summary>
	/// OutSize is passed by reference so the handler can report how many bytes it placed in
	/// outData.
	/// </summary>
	public delegate void SolFSCompressDataEvent(SolFSStorage Sender, byte[] inData, byte[] outData, ref int OutSize, uint CompressionLevel, ref int Result);
	/// <summary>
	/// There is no separate output buffer, so any encrypted or decrypted result has to be written
	/// back into data itself.
	/// </summary>
	public delegate void SolFSCryptDataEvent(SolFSStorage Sender, byte[] key, byte[] data, uint ObjectID, uint PageIndex, ref int Result);
	public delegate void SolFSDecompressDataEvent(SolFSStorage Sender, byte[] inData, byte[] outData, ref int OutSize, ref int Result);
	public delegate void SolFSDeleteFileEvent(SolFSStorage Sender, String FileName, ref int Result);
	public delegate void SolFSFlushFileEvent(SolFSStorage Sender, uint FileHandle, ref int Result);
	public delegate void SolFSGetFileSizeEvent(SolFSStorage Sender, uint FileHandle, ref ulong Size, ref int Result);
	public delegate void SolFSReadFileEvent(SolFSStorage Sender, uint FileHandle, byte[] buffer, uint Count, ref int Result);
	/// <summary>
	/// Offset is signed, so it can move backwards from the position given by Origin.
	/// </summary>
	public delegate void SolFSSeekFileEvent(SolFSStorage Sender, uint FileHandle, Int64 Offset, UInt16 Origin, ref int Result);
	public delegate void SolFSSetFileSizeEvent(SolFSStorage Sender, uint FileHandle, ulong NewSize, ref int Result);
	public delegate void SolFSWriteFileEvent(SolFSStorage Sender, uint FileHandle, byte[] buffer, uint Count, ref int Result);

	/// <summary>
	/// The numbers are explicit, and code that casts these values to or from int relies on them, so
	/// they should not be renumbered.
	/// </summary>
	public enum SolFSCompression
	{
		crUnknown = -1,			// unknown compression method
		crNoCompression = 0,	// no compression
		crDefault = 1,			// default (best) compression
		crCustom = 2,			// custom application compression
		crZLib = 3,				// ZLib compression
		crRLE = 4,				// RLE compression

	};

	public enum SolFSEncryption
	{
		ecUnknown = -1,			// unknown encryption method
		ecNoEncryption = 0,		// no encryption
		ecAES256_SHA256 = 1,	// SHA-256 AES 256 bit  for encryption key creation
		ecCustom256 = 2,		// custom application function for encryption key creation
		ecAES256_HMAC256 = 3	// HMAC-SHA-256 AES 256 bit  for encryption key creation

	};

	public enum StorageOpenMode
	{
		somCreateNew = 0, // Creates a new file. The function fails if the specified file already exists.
		somCreateAlways = 1, // Creates a new file. If the file exists, the function overwrites the file and clears the existing attributes.
		somOpenExisting = 2, // Opens the file. The function fails if the file does not exist.
		somOpenAlways = 3,  // Opens the file, if it exists. If the file does not exist, the function creates the file as if dwCreationDisposition were CREATE_NEW.
	};
}
