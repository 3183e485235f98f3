namespace BriraVik.MacroBuilder;

// Types that only MainForm's field declarations name; no member of them is used anywhere.

internal class ConfigRegistry
{
}

internal class EntryRecord
{
}

internal class ChangeRecord
{
}
