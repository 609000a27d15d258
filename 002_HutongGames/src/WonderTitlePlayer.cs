/// <summary>
/// The player a wonder title is assigned to: name and alliance acronym.
/// </summary>
public struct WonderTitlePlayer
{
	public string UserName;

	public string AllianceAcronym;
}
