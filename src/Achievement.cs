using System.Runtime.InteropServices;
using Mirror;
using UnityEngine;

public class Achievement : NetworkBehaviour
{
    public static string BaseIp = "https://gameserver.example:8080";
    public static string AlreadyMinted = BaseIp + "/alreadyminted";
    public static string Submit = BaseIp + "/submit";

    private string achievement = "";
    private int selectedPolyPeer;
    private bool isAllowedToMint = false;
    private bool inProcedure = false;

    [DllImport("__Internal")]
    private static extern void TriggerTransaction(string gameObjectName, int number, string achievement);

    [Server]
    public void InitAchievementProcedure(string achievement)
    {
        if (inProcedure)
        {
            Debug.LogError("Achievement procedure already running");
            return;
        }

        this.achievement = achievement;
        this.isAllowedToMint = true;
        this.inProcedure = true;

        GetPolyPeerNumber();
    }

    //called on player
    [TargetRpc]
    private void GetPolyPeerNumber()
    {
        ContinueAchievementProcedure(CharacterData.currentSelectedCharacter.number);
    }

    [Command]
    private void ContinueAchievementProcedure(int number)
    {
        if (!isAllowedToMint)
        {
            Debug.LogError("User tried to mint without permission");
            this.inProcedure = false;
            return;
        }

        //continue procedure
        this.isAllowedToMint = false;
        this.selectedPolyPeer = number;

        CheckAlreadyMinted(selectedPolyPeer);
    }

    [TargetRpc]
    private void DisplayStatus(string text)
    {
        REFERENCE.UI.GameInformation.Display(text, 10, REFERENCE.Color.Black);
    }

    //called by server
    [Server]
    private void CheckAlreadyMinted(int number)
    {
        Networking.Fetch(AlreadyMinted + "/" + number, (res) =>
        {
            JSON.AlreadyMintedResponse json = JSON.parse<JSON.AlreadyMintedResponse>(res);
            if (json.alreadyMinted)
            {
                DisplayStatus("Achievement was already minted for this character");
                this.inProcedure = false;
            }
            else
            {
                this.isAllowedToMint = true;
                GetTransaction(number);
            }

        }, (err) =>
        {
            Debug.Log(err);
            this.inProcedure = false;
        });
    }

    //called on player
    [TargetRpc]
    private void GetTransaction(int number)
    {
#if UNITY_WEBGL && !UNITY_EDITOR
        TriggerTransaction(gameObject.name, number, achievement);
#else
        Debug.LogWarning("Cannot trigger transaction in editor");
#endif
    }

    public void OnSignedTx(string onSignedString)
    {
        OnSigned onSigned = JSON.parse<OnSigned>(onSignedString);

        SubmitTx(onSigned.signedTx, onSigned.number);
    }

    private void AchievementAlreadyMinted()
    {
        REFERENCE.UI.GameInformation.Display("Achievement already minted", 8, REFERENCE.Color.Black);
    }

    #region submit
    [Command]
    private void SubmitTx(string signedTx, int number)
    {
        //checks
        if (number > 10000 || number < 0)
        {
            this.inProcedure = false;
            return;
        }

        if (!isAllowedToMint || number != selectedPolyPeer)
        {
            Debug.LogWarning("Client tried to submit without succeeding");
            this.inProcedure = false;
            return;
        }

        this.isAllowedToMint = false;

        Debug.Log("submitting tx");

        SubmitPayload submitPayload = new SubmitPayload
        {
            tx = signedTx,
            secret_key = ServerSecrets.AchievementSecretKey, //secret key
            number = number,
            achievement = achievement
        };

        Networking.Fetch(Submit, (res) =>
        {
            JSON.SubmitResponse submit = JSON.parse<JSON.SubmitResponse>(res);

            //succesfully minted
            if (submit.txHash != null && submit.txHash != "")
            {
                DisplayStatus("Achievement successfully minted");
                inProcedure = false;
                return;
            }

            //some error happened
            if (submit.error != null && submit.error != "")
            {
                DisplayStatus("Error: " + submit.error);
                Debug.LogError(submit.error);
                inProcedure = false;
                return;
            }

        }, (err) =>
        {
            Debug.Log(err);
            inProcedure = false;
        }, "POST", JSON.stringify(submitPayload));

        Debug.Log(signedTx.Length);
        Debug.Log(number);
    }
    #endregion

    private struct OnSigned
    {
        public string signedTx;
        public int number;
    }

    private struct SubmitPayload
    {
        public string tx;
        public string secret_key;
        public int number;
        public string achievement;
    }
}
