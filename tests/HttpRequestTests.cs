/*
 * Tests an HTTP client against a local HttpListener: one test posts a form field and checks the
 * status, the answer and the posted body, and the other sends to a port where nothing listens and
 * checks the error it reports. Answers reach the callback only as EngineLoop.Frame runs, so
 * SendAndWait keeps running frames until one comes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using API;
using UnityEngine;
using Xunit;

[Collection("UnityEngine")]
public class HttpRequestTests
{
    static int FreePort()
    {
        // Port 0 lets the system pick an unused loopback port, and stopping the listener leaves it
        // unbound for the test.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static HttpResponse SendAndWait(string url, Dictionary<string, string> fields)
    {
        HttpResponse got = null;
        var request = new HttpRequest(url, fields, r => got = r);
        new HttpClient().send(request, 5000);
        // At most 500 polls of 10 ms, about five seconds to match the 5000 passed to send; null is
        // returned if no answer came.
        for (int i = 0; i < 500 && got == null; i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
        return got;
    }

    [Fact]
    public void TheFieldsArePostedAsAFormAndTheAnswerComesBackOnTheFrameLoop()
    {
        EngineLoop.Reset();
        string url = "http://127.0.0.1:" + FreePort() + "/control/action/";
        string body = null;
        using (var server = new HttpListener()) {
            server.Prefixes.Add(url);
            server.Start();
            // The listener serves one request, storing its body on the listener's thread before
            // answering.
            server.BeginGetContext(ar => {
                HttpListenerContext c = server.EndGetContext(ar);
                body = new StreamReader(c.Request.InputStream).ReadToEnd();
                byte[] answer = System.Text.Encoding.UTF8.GetBytes("{\"1\":7}");
                c.Response.StatusCode = 200;
                c.Response.OutputStream.Write(answer, 0, answer.Length);
                c.Response.Close();
            }, null);

            HttpResponse response = SendAndWait(url, new Dictionary<string, string> { { "params", "{\"1\":{\"str\":\"a b\"}}" } });

            Assert.Equal(200, response.StatusCode);
            Assert.Equal("{\"1\":7}", response.getData());
            // The body arrives URL-encoded, so decoding it restores the field name, the equals
            // sign and the JSON value with its space.
            Assert.Equal("params={\"1\":{\"str\":\"a b\"}}", WebUtility.UrlDecode(body));
        }
    }

    [Fact]
    public void ARefusedConnectionAnswersWithNoStatusAndTheError()
    {
        EngineLoop.Reset();
        HttpResponse response = SendAndWait("http://127.0.0.1:" + FreePort() + "/", new Dictionary<string, string>());

        // A refused connection gives status 0 and no data, and the error carries the socket's
        // message, not the unknown-error text.
        Assert.Equal(0, response.StatusCode);
        Assert.Null(response.getData());
        Assert.NotEqual(HttpResponse.ERROR_MSG_UNKNOWN, response.getError());
        Assert.Contains("refused", response.getError(), StringComparison.OrdinalIgnoreCase);
    }
}
