/*
 * Checks with xUnit that the SolFS flag constants are distinct single bits, that the option enums
 * carry fixed names and codes, and that a hash callback can see its sender and hand data back
 * through its buffer and ref parameter.
 */
using System;
using System.Linq;
using SolFS;
using Xunit;

public class SolFSTests
{
	[Fact]
	public void FlagsAreSeparateBitsThatCombineIntoMasks()
	{
		int[] attributes = { SolFSFileAttribute.attrFile, SolFSFileAttribute.attrDirectory, SolFSFileAttribute.attrDataTree,
			SolFSFileAttribute.attrCompressed, SolFSFileAttribute.attrEncrypted, SolFSFileAttribute.attrSymLink, SolFSFileAttribute.attrSecret };
		int[] findFlags = { SolFSFindFileFlag.ffNeedFullName, SolFSFindFileFlag.ffNeedFileTimes, SolFSFindFileFlag.ffNeedFileSize, SolFSFindFileFlag.ffEmulateFAT };
		foreach (int[] flags in new[] { attributes, findFlags })
		{
			Assert.All(flags, f => Assert.Equal(1, System.Numerics.BitOperations.PopCount((uint)f)));
			// The sum equals the OR only when no two flags share a bit: 1 and 1 sum to 2 but OR to
			// 1.
			Assert.Equal(flags.Sum(), flags.Aggregate(0, (m, f) => m | f));
		}
		Assert.All(attributes, a => Assert.Equal(a, SolFSFileAttribute.attrAnyFile & a));
		int mask = SolFSFileAttribute.attrDirectory | SolFSFileAttribute.attrCompressed | SolFSFormatFlag.ffFastFormat;
		Assert.Equal((true, false, true), ((mask & SolFSFileAttribute.attrDirectory) != 0, (mask & SolFSFileAttribute.attrSymLink) != 0, (mask & SolFSFormatFlag.ffFastFormat) != 0));
	}

	/// <summary>
	/// Enum.GetValues sorts by unsigned magnitude, so -1 comes after the positive codes in the
	/// expected strings.
	/// </summary>
	static string Codes<T>() where T : struct, Enum => string.Join(" ", Enum.GetValues<T>().Select(v => $"{v}={Convert.ToInt32(v)}"));

	[Fact]
	public void OptionsCarryTheirCodes()
	{
		Assert.Equal("crNoCompression=0 crDefault=1 crCustom=2 crZLib=3 crRLE=4 crUnknown=-1", Codes<SolFSCompression>());
		Assert.Equal("ecNoEncryption=0 ecAES256_SHA256=1 ecCustom256=2 ecAES256_HMAC256=3 ecUnknown=-1", Codes<SolFSEncryption>());
		Assert.Equal("somCreateNew=0 somCreateAlways=1 somOpenExisting=2 somOpenAlways=3", Codes<StorageOpenMode>());
	}

	[Fact]
	public void CallbacksSeeTheSenderAndHandBackTheirResults()
	{
		var storage = new SolFSStorage();
		byte[] data = { 1, 2, 3 }, hash = new byte[1];
		int result = -1;

		SolFSCalculateHashEvent calculate = (SolFSStorage sender, byte[] buffer, byte[] hashBuffer, ref int Result) =>
		{
			// For bytes 1, 2 and 3 this stores 6; a sum over 255 would wrap in the byte cast.
			hashBuffer[0] = (byte)buffer.Sum(b => b);
			// This is a reference comparison, so only the same instance passed as sender gives 0.
			Result = sender == storage ? 0 : 1;
		};
		calculate(storage, data, hash, ref result);

		Assert.Equal((6, 0), (hash[0], result));
	}
}
