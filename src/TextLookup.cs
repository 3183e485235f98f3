internal static class TextLookup
{
	/// <summary>
	/// Subtracts 5225 from each character code and interns the resulting string.
	/// </summary>
	internal static string Lookup(string y)
	{
		char[] array = y.ToCharArray();
		int num = array.Length;
		while (true)
		{
			int num2 = num - 1;
			if (num <= 0)
			{
				break;
			}
			char c = y[num2];
			array[num2] = (char)(c - 5225);
			num = num2;
		}
		return string.Intern(new string(array));
	}

	/// <summary>
	/// The name the Text steps' files use for Lookup.
	/// </summary>
	internal static string GetText(string encoded)
	{
		return Lookup(encoded);
	}
}
