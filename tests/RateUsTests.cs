/*
 * Builds the rate-us feedback prompt by hand, with rateUs_feedBack pointed at a MailServer on
 * loopback, then presses submit and steps frames until the prompt closes. The tests check the mail
 * that arrives, a second send in one run, empty or hint text, a refused connection, and a server
 * that never answers.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Job 5: the feedback prompt mails what the player typed.
public class RateUsTests : HostTest
{
	GameObject rate_prompt, feedback_prompt, submit_btn;
	UILabel mail_label;

	rateUs_feedBack BuildPrompt(int port)
	{
		rate_prompt = GameObject.Create("rate_us_prompt_new");
		// The feedback prompt is built inactive and switched on only after its script fields are
		// set.
		feedback_prompt = GameObject.Create("rate_us_Feedback_prompt", null, false);
		var panel = GameObject.Create("Panel", feedback_prompt.transform);
		mail_label = GameObject.Create("Label", GameObject.Create("mail_box", panel.transform).transform).AddComponent<UILabel>();
		submit_btn = GameObject.Create("rate_submit", panel.transform);
		GameObject.Create("submitText", submit_btn.transform, false);
		GameObject.Create("feedBackText", submit_btn.transform, false);
		// The submit button sends SendEmail to the feedback prompt, the same path a real press
		// takes.
		var button = submit_btn.AddComponent<UIButtonMessage>();
		button.target = feedback_prompt;
		button.functionName = "SendEmail";
		var script = feedback_prompt.AddComponent<rateUs_feedBack>();
		script.rate_us_prompt_new = rate_prompt;
		script.submitting_text = GameObject.Create("submitting").AddComponent<UILabel>();
		script.smtp_host = "127.0.0.1";
		script.smtp_port = port;
		feedback_prompt.SetActive(true);
		Host.Step();
		return script;
	}

	// The mail goes out beside the game; the prompts close on the first frame after it is done.
	void Submit()
	{
		Host.Press(submit_btn);
		AwaitClose();
	}

	void AwaitClose()
	{
		// Polls up to 2000 times at 10 ms, about 20 seconds, stopping as soon as the prompt
		// closes. It asserts nothing itself; callers check the result.
		for (int i = 0; i < 2000 && feedback_prompt.activeSelf; i++) { Thread.Sleep(10); Host.Step(); }
	}

	[Fact]
	public void Typed_feedback_arrives_at_the_mail_server_and_closes_the_prompts()
	{
		using var server = new MailServer();
		BuildPrompt(server.Port);
		mail_label.text = "More shelves please";

		Submit();

		// Assert.Single fails unless exactly one mail reached the server.
		var mail = Assert.Single(server.received);
		Assert.Equal("support@studio.example", mail.from);
		Assert.Equal(new[] { "support@studio.example" }, mail.to);
		Assert.Equal("<SMTP_USER>", mail.user);
		Assert.Equal("Supermarket Tycoon/Android", mail.Header("Subject"));
		Assert.Equal("More shelves please", mail.Body);
		Assert.False(feedback_prompt.activeSelf);
		Assert.False(rate_prompt.activeSelf);
	}

	[Fact]
	public void A_second_feedback_in_the_same_run_arrives_too()
	{
		using var server = new MailServer();
		BuildPrompt(server.Port);
		foreach (var text in new[] { "first", "second" })
		{
			// A successful send closes the prompt, so each round switches it back on first.
			feedback_prompt.SetActive(true);
			mail_label.text = text;
			Submit();
		}
		Assert.Equal(new[] { "first", "second" }, server.received.Select(m => m.Body));
	}

	[Theory]
	[InlineData("")]
	[InlineData("Press here to Write")]
	public void An_empty_box_sends_nothing_and_shows_the_hint(string typed)
	{
		using var server = new MailServer();
		BuildPrompt(server.Port);
		mail_label.text = typed;

		Host.Press(submit_btn);

		Assert.Empty(server.received);
		Assert.True(submit_btn.transform.Find("feedBackText").gameObject.activeSelf);
		Assert.True(feedback_prompt.activeSelf);
	}

	[Fact]
	public void A_refused_connection_still_closes_both_prompts()
	{
		int port;
		// The server is disposed at once, so nothing listens on its port and the connection is
		// refused.
		using (var server = new MailServer()) port = server.Port;
		BuildPrompt(port);
		mail_label.text = "hello";

		Submit();

		Assert.False(feedback_prompt.activeSelf);
		Assert.False(rate_prompt.activeSelf);
	}

	[Fact]
	public void The_game_runs_on_while_an_unanswering_server_holds_the_mail()
	{
		// This listener accepts connections but never replies. Port 0 picks a free port.
		var silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		var script = BuildPrompt(((IPEndPoint)silent.LocalEndpoint).Port);
		mail_label.text = "hello";

		// The client waits minutes for an answer; the press must not.
		Assert.True(Task.Run(() => Host.Press(submit_btn)).Wait(5000));
		Host.Run(0.6f);
		Assert.Equal("Submitting..", script.submitting_text.text);
		Assert.True(feedback_prompt.activeSelf);

		// Stopping the listener ends the stalled connection, so the send finishes and both prompts
		// close.
		silent.Stop();
		AwaitClose();
		Assert.False(rate_prompt.activeSelf);
	}
}
