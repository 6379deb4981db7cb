/// <summary>
/// A character's number, plus a static slot for the selected character.
/// </summary>
public class CharacterData
{
    public static CharacterData currentSelectedCharacter;

    public int number;
}
