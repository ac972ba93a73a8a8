using System.Linq;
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
		feedback_prompt = GameObject.Create("rate_us_Feedback_prompt", null, false);
		var panel = GameObject.Create("Panel", feedback_prompt.transform);
		mail_label = GameObject.Create("Label", GameObject.Create("mail_box", panel.transform).transform).AddComponent<UILabel>();
		submit_btn = GameObject.Create("rate_submit", panel.transform);
		GameObject.Create("submitText", submit_btn.transform, false);
		GameObject.Create("feedBackText", submit_btn.transform, false);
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

	[Fact]
	public void Typed_feedback_arrives_at_the_mail_server_and_closes_the_prompts()
	{
		using var server = new MailServer();
		BuildPrompt(server.Port);
		mail_label.text = "More shelves please";

		Host.Press(submit_btn);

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
			feedback_prompt.SetActive(true);
			mail_label.text = text;
			// The game's client waits minutes for an unanswered server.
			Assert.True(Task.Run(() => Host.Press(submit_btn)).Wait(20000));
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
		using (var server = new MailServer()) port = server.Port;
		BuildPrompt(port);
		mail_label.text = "hello";

		Host.Press(submit_btn);

		Assert.False(feedback_prompt.activeSelf);
		Assert.False(rate_prompt.activeSelf);
	}
}
