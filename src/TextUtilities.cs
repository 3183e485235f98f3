internal static class TextUtilities
{
  #region Methods
  /// <summary>
  /// Subtracts a fixed offset from each character, then interns the result, so equal inputs return
  /// the same instance. Empty input gives an empty array.
  /// </summary>
  internal static string InternShiftedText( string input)
  {
    char[] chars = input.ToCharArray();
    for( int index = chars.Length - 1; index >= 0; index--)
    {
      // The cast wraps instead of throwing when a character is below the offset.
      chars[index] = (char)( chars[index] - 5225 );
    }
    return string.Intern( new string( chars) );
  }
  #endregion
}
