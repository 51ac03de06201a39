/*
 * Turns the command-line words into an attribute mask, option enum values and a hash, printing
 * each, to show how the SolFS flags, enums and hash callback delegate behave without opening a
 * storage.
 */
#:project ../src/SolFS.csproj
// prints what the SolFS types give for the words on the command line
using System.Security.Cryptography;
using SolFS;

string input = string.Join(" ", args);
byte[] data = System.Text.Encoding.UTF8.GetBytes(input);

// one attribute a word, picked by its length
int[] attributes = { SolFSFileAttribute.attrFile, SolFSFileAttribute.attrDirectory, SolFSFileAttribute.attrDataTree,
	SolFSFileAttribute.attrCompressed, SolFSFileAttribute.attrEncrypted, SolFSFileAttribute.attrSymLink, SolFSFileAttribute.attrSecret };
// With seven attributes, a three-letter word picks index 3, attrCompressed; no words at all gives
// mask 0.
int mask = args.Aggregate(0, (m, word) => m | attributes[word.Length % attributes.Length]);
Console.WriteLine($"attributes 0x{mask:X4}: file {(mask & SolFSFileAttribute.attrFile) != 0}, directory {(mask & SolFSFileAttribute.attrDirectory) != 0}, " +
	$"compressed {(mask & SolFSFileAttribute.attrCompressed) != 0}, any {(mask & SolFSFileAttribute.attrAnyFile) == mask}");

var compression = (SolFSCompression)(args.Length % 5);
// Modulo 4 yields only 0 to 3, so ecUnknown, which is -1, is never chosen here.
var encryption = (SolFSEncryption)(data.Length % 4);
var mode = StorageOpenMode.somOpenAlways;
Console.WriteLine($"options: {compression} ({(int)compression}), {encryption} ({(int)encryption}), {mode} ({(int)mode})");

// HashData returns the count of bytes written, 32 for SHA-256, so Result is 0 for the 32-byte
// buffer below.
SolFSCalculateHashEvent calculateHash = (SolFSStorage sender, byte[] buffer, byte[] hashBuffer, ref int Result) =>
	Result = SHA256.HashData(buffer, hashBuffer) == hashBuffer.Length ? 0 : 1;

var storage = new SolFSStorage();
byte[] hash = new byte[32];
int result = -1;
calculateHash(storage, data, hash, ref result);
Console.WriteLine($"hash of {data.Length} bytes: result {result}, {Convert.ToHexString(hash)}");
