// The host's part: Unity creating the component, Mirror routing the calls, the browser wallet signing.
public static class Example
{
    /// <summary>
    /// Index 0 goes to every InitAchievementProcedure call, and each later argument is a character
    /// number, so the arguments "X 3 5" run rounds for 3 and then 5.
    /// </summary>
    public static void Main(string[] args)
    {
        // Starts the local server on the same host and port as both URLs below, using the key from
        // ACHIEVEMENT_SECRET_KEY.
        new GameServer("http://127.0.0.1:8080", ServerSecrets.AchievementSecretKey);
        Achievement.AlreadyMinted = "http://127.0.0.1:8080/alreadyminted";
        Achievement.Submit = "http://127.0.0.1:8080/submit";

        Achievement achievement = new Achievement();
        for (int i = 1; i < args.Length; i++)
        {
            int number = int.Parse(args[i]);
            CharacterData.currentSelectedCharacter = new CharacterData { number = number };
            achievement.InitAchievementProcedure(args[0]);
            achievement.OnSignedTx(JSON.stringify(new { signedTx = "signed " + args[i], number = number }));
        }
    }
}
