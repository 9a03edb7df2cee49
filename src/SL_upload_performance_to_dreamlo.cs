/*
 * Sends this device's slowest measured frame rate to a dreamlo leaderboard, then reads the whole
 * board back. SL_upload_performance builds an entry name from the device model and the local time,
 * and scales the frame rate into an integer score. It then starts two independent coroutines: one
 * adds the entry using the private code, and the other fetches the pipe-delimited list using the
 * public code and parses it into highscoresList. Start must have run first, because the score is
 * read from the SL_persistent_stuff component on "persistent_info".
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Networking;//at the top of script

public class SL_upload_performance_to_dreamlo : MonoBehaviour {

    SL_persistent_stuff reference;   

	const string privateCode = "YOUR_DREAMLO_PRIVATE_CODE";
	const string publicCode = "YOUR_DREAMLO_PUBLIC_CODE";
    const string webURL = "http://dreamlo.com/lb/";

    string SL_DEVICE;
    string SL_DEVICE_AND_DATE;
    int SL_slowest_measured_FPS_int;

    public HighscorePERF[] highscoresList;

	void Start(){

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

    }


    //////////////////////////////////////////
    /////// ADD DEVICE TO PERFORMANCE DB /////
    
    public void SL_upload_performance()
    {


        System.DateTime CurrentDate_and_Time = System.DateTime.Now;
        String day_and_HR_only = CurrentDate_and_Time.Year.ToString() + "-" + CurrentDate_and_Time.Month.ToString() + "-" + CurrentDate_and_Time.Day.ToString();
        // Parts are not zero-padded, so a single-digit month, hour or second gives one digit, and
        // the name only differs between uploads made in different seconds.
        String day_and_HR = day_and_HR_only + "t" + CurrentDate_and_Time.Hour.ToString() + "h" + CurrentDate_and_Time.Minute.ToString() + "m" + CurrentDate_and_Time.Second.ToString();
        day_and_HR_only = day_and_HR_only + "_";


        SL_what_device_is_this();//sets name of device

        // Scores are integers, so two decimals are kept by scaling: 24.5 FPS becomes 2450, and the
        // cast cuts off anything past that.
        SL_slowest_measured_FPS_int = (int)(reference.SL_slowest_measured_FPS * 100f);



        SL_DEVICE_AND_DATE = SL_DEVICE + "_(Y)_" + day_and_HR;
        Debug.Log("DEVICE_AND_DATE: " + SL_DEVICE_AND_DATE);

        AddNewHighscore(SL_DEVICE_AND_DATE, SL_slowest_measured_FPS_int); //THIS IS PUBLIC - CAN GET ALL BEST TIMES
        // The download does not wait for the upload to finish, so the fetched list may not yet
        // hold the entry just added.
        DownloadHighscores();//THIS IS PUBLIC - CAN GET ALL BEST TIMES

    }


    public void AddNewHighscore(string username, int score){
		StartCoroutine(UploadNewHighscore(username, score));
	}

	IEnumerator UploadNewHighscore(string username, int score){//THIS NEW VERSION IS: http://dreamlo.com/lb/*key*/add/playername/score/(seconds)/extra

        // EscapeURL keeps spaces or slashes in the device model from breaking the path segments.
        WWW www = new WWW(webURL + privateCode + "/add/" + WWW.EscapeURL(username) + "/" + score);
		yield return www;

		if(string.IsNullOrEmpty(www.error)){
			print ("Upload Successful");

        }
		else {
			print ("Error uploading: " + www.error);

        }
	}


	public void DownloadHighscores(){
		StartCoroutine("DownloadHighscoresFromDatabase");
	}

	IEnumerator DownloadHighscoresFromDatabase(){
		WWW www = new WWW(webURL + publicCode + "/pipe/");
		yield return www;

		if(string.IsNullOrEmpty(www.error)){
			FormatHighscores(www.text);
        }
		else {
			print ("Error Downloading: " + www.error);
        }
	}

	void FormatHighscores(string textStream){

        // Each non-empty line is one entry with '|'-separated fields: field 0 is the name and
        // field 1 the score, so "A|2450|..." becomes ("A", 2450). int.Parse throws if that field
        // is not an integer.
        string[] entries = textStream.Split(new char[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
		highscoresList = new HighscorePERF[entries.Length];

		for(int i = 0; i < entries.Length ; i++){
			string[] entryInfo = entries[i].Split(new char[] {'|'});
			string username = entryInfo[0];
			int score = int.Parse(entryInfo[1]);

			highscoresList[i] = new HighscorePERF (username, score);

            print(highscoresList[i].username + ": " + highscoresList[i].score);
		}
	}



    
    public void SL_what_device_is_this()
    {
        SL_DEVICE = SystemInfo.deviceModel;

        Debug.Log("DEVICE IS: " + SL_DEVICE);
    }
}
