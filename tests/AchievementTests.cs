/*
 * Drives achievement minting end to end against a local server on port 8091 whose key is test-key.
 * Mint sets the client key, clears the display, selects one number, submits a transaction signed
 * for another number and returns the displayed text. The server and the Achievement are shared
 * across tests, so each test uses its own numbers.
 */
using Xunit;

public class AchievementTests
{
    private static Achievement achievement = new Achievement();

    static AchievementTests()
    {
        new GameServer("http://127.0.0.1:8091", "test-key");
        Achievement.AlreadyMinted = "http://127.0.0.1:8091/alreadyminted";
        Achievement.Submit = "http://127.0.0.1:8091/submit";
    }

    private static string Mint(int selected, int signed, string key = "test-key")
    {
        ServerSecrets.AchievementSecretKey = key;
        REFERENCE.UI.GameInformation.text = null;
        CharacterData.currentSelectedCharacter = new CharacterData { number = selected };
        achievement.InitAchievementProcedure("First Blood");
        achievement.OnSignedTx(JSON.stringify(new { signedTx = "signed", number = signed }));
        return REFERENCE.UI.GameInformation.text;
    }

    [Fact]
    public void MintsOncePerCharacter()
    {
        Assert.Equal("Achievement successfully minted", Mint(7, 7));
        Assert.Equal("Achievement was already minted for this character", Mint(7, 7));
    }

    [Fact]
    public void RefusesTransactionSignedForAnotherCharacter()
    {
        // A selected number that differs from the signed one leaves the display as Mint cleared
        // it, null.
        Assert.Null(Mint(20, 21));
        achievement.InitAchievementProcedure("First Blood");
        Assert.Equal("Achievement successfully minted", Mint(21, 20));
        Assert.Equal("Achievement successfully minted", Mint(21, 21));
    }

    [Fact]
    public void ShowsServerErrorForWrongSecretKey()
    {
        Assert.Equal("Error: wrong secret key", Mint(30, 30, "wrong"));
    }

    [Fact]
    public void FetchCallsOnErrorWhenNothingListens()
    {
        string result = null;
        // Port 1 has no listener, so the request fails and onError runs before Fetch returns,
        // because Fetch blocks.
        Networking.Fetch("http://127.0.0.1:1/", (res) => { result = "success"; }, (err) => { result = "error"; });
        Assert.Equal("error", result);
    }
}
