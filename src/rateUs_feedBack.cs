/*
 * Collects feedback typed into a UI label, mails it, and then hides both the feedback panel and
 * the rate-us prompt. SendEmail reads the label and rejects empty or placeholder text by showing
 * an error label. Otherwise it builds an SMTP message and sends it on a thread-pool thread. That
 * thread sets a captured flag once the send finishes, whether it worked or not. close_when_sent
 * checks the flag every frame and closes the panels when it is set, while submitting_anim cycles
 * the dots. SendEmail_old instead opens a mailto link with the text escaped.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

public class rateUs_feedBack : MonoBehaviour {

	//----------------public
	public GameObject rate_us_prompt_new;
	public UILabel submitting_text;
	/// <summary>
	/// The field is static, so all instances share it; OnEnable clears it each time the panel is
	/// shown.
	/// </summary>
	public static string FeedBack = "";
	// The mail server, a setting of the scene.
	public string smtp_host = "smtpout.secureserver.net";
	public int smtp_port = 3535;

	void OnEnable() {
		FeedBack = "";
	}
	
	void Start() {	
	    
	}
	
	void OnGUI() {

	}
	
	void SendEmail_old() {
		string _sendEmailTo = "feedback@mail.example";
		string submission = MyEscapeURL("Supermarket Tycoon/Android");
		FeedBack = MyEscapeURL(FeedBack);
		
		Application.OpenURL("mailto:" + _sendEmailTo + "?subject=" + submission + "&body=" + FeedBack);
        
		this.gameObject.SetActive (false);
        rate_us_prompt_new.SetActive (false);
	}
	
	//--------New
	string MyEscapeURL(string url) {
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	
	void SendEmail(GameObject g) {
		FeedBack = transform.FindChild("Panel/mail_box/Label").GetComponent<UILabel>().text;
		
		// The label's default prompt counts as no feedback.
		if(FeedBack.Length > 0 && FeedBack != "Press here to Write") {
			//--Feed for Email
			if(g.transform.FindChild("submitText") != null) {
				g.transform.FindChild("submitText").gameObject.SetActive(true);
				StartCoroutine("submitting_anim");
			}
			
			MailMessage mail = new MailMessage();
	
			mail.From = new MailAddress("support@studio.example");
			mail.To.Add("support@studio.example");
			mail.Subject = "Supermarket Tycoon/Android";
			mail.Body = FeedBack;

			SmtpClient smtpServer = new SmtpClient(smtp_host);
            smtpServer.Port = smtp_port;
			smtpServer.Credentials = new NetworkCredential("<SMTP_USER>", "<SMTP_PASSWORD>") as ICredentialsByHost;
			smtpServer.EnableSsl = true;
			smtpServer.Timeout = 1000000;
			smtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
			
			bool sent = false;
			// Send blocks, so it runs off the main thread to keep frames rendering. The flag is
			// set even after an exception, so the panel still closes.
			System.Threading.ThreadPool.QueueUserWorkItem(state => {
				try {
					smtpServer.Send(mail);
					Debug.Log("success");
				} catch(Exception ex) {
					Debug.Log("Error" + ex);
				}
				sent = true;
			});
			
			StartCoroutine(close_when_sent(() => sent));
		}
		
		else {
			//--Show Error
			g.transform.FindChild("feedBackText").gameObject.SetActive(false);
			// Turning the label off and then on again shows it anew on each invalid press.
			g.transform.FindChild("feedBackText").gameObject.SetActive(true);
		}
	}
	
	IEnumerator close_when_sent(Func<bool> done) {
		// This checks the flag once per frame.
		while (!done()) {
			yield return null;
		}
		this.gameObject.SetActive (false);
		rate_us_prompt_new.SetActive (false);
	}
	
	IEnumerator submitting_anim() {
		submitting_text.text = "Submitting.";
		yield return new WaitForSeconds (0.5f);
		submitting_text.text = "Submitting..";
		yield return new WaitForSeconds (0.5f);
		submitting_text.text = "Submitting...";
		yield return new WaitForSeconds (0.5f);
		// The animation restarts itself every 1.5 s and loops until deactivating the object stops
		// its coroutines.
		StartCoroutine ("submitting_anim");
	}
}
