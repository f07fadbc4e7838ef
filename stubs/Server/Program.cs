// Stand-in for the queue server, which is not to be had here, and, through POST requests and
// POST appointments, for the lobby kiosk that signs visitors in. Serves the queues and requests
// of data.json from memory and pushes alerts to the websocket subscribers of a location.
using GalsaRel.LobbyCentral.AppServer.Remoting.DataStruct;
using GalsaRel.LobbyManagerLite.AppServer.Remoting.DataStruct;
using LobbyCentral.AlertContract;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;

var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var subscriptions = new List<(WebSocket Socket, int LocationID)>();

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
app.UseWebSockets();

app.MapGet("/queues", () => data.Queues);
app.MapGet("/queues/{id:int}", (int id) => data.Queues.Find(q => q.QueueID == id) is { } queue ? Results.Ok(queue) : Results.NotFound());
// 0 stands for all locations or all queues.
app.MapGet("/requests", (int locationID, int queueID) =>
{
    lock (data)
        return data.Requests.Where(r => (queueID == 0 || r.QueueID == queueID)
            && (locationID == 0 || data.Queues.Exists(q => q.QueueID == r.QueueID && q.LocationID == locationID))).ToList();
});
app.MapPost("/requests", async (MobileRequestDS request) =>
{
    if (data.Queues.Find(q => q.QueueID == request.QueueID) is not { } queue)
        return Results.NotFound();
    lock (data)
    {
        request.RequestID = data.Requests.Count + 1;
        data.Requests.Add(request);
    }
    await Alert(queue.LocationID, new QueueAlert { QueueID = queue.QueueID, LocationID = queue.LocationID });
    return Results.Ok(request);
});
app.MapPost("/appointments", async (AppointmentAlert alert) =>
{
    alert.QueueID = -850;
    await Alert(alert.LocationID, alert);
    return Results.Ok(alert);
});
// Messages are subscribe:<locationID> and unsubscribe:<locationID>.
app.Map("/alerts", async (HttpContext context) =>
{
    using var socket = await context.WebSockets.AcceptWebSocketAsync();
    var buffer = new byte[1024];
    try
    {
        while (true)
        {
            var result = await socket.ReceiveAsync(buffer, default);
            if (result.MessageType == WebSocketMessageType.Close)
                break;
            var message = Encoding.UTF8.GetString(buffer, 0, result.Count);
            Console.WriteLine(message);
            var parts = message.Split(':');
            lock (subscriptions)
            {
                if (parts[0] == "subscribe")
                    subscriptions.Add((socket, int.Parse(parts[1])));
                else if (parts[0] == "unsubscribe")
                    subscriptions.Remove((socket, int.Parse(parts[1])));
            }
        }
    }
    catch (WebSocketException)
    {
        // The program ended without closing the connection.
    }
    finally
    {
        lock (subscriptions)
            subscriptions.RemoveAll(s => s.Socket == socket);
    }
});
app.Run();

async Task Alert(int locationID, QueueAlert alert)
{
    var json = JsonSerializer.SerializeToUtf8Bytes(alert, alert.GetType());
    List<WebSocket> sockets;
    lock (subscriptions)
        sockets = subscriptions.Where(s => s.LocationID == locationID).Select(s => s.Socket).Distinct().ToList();
    foreach (var socket in sockets)
    {
        try
        {
            await socket.SendAsync(json, WebSocketMessageType.Text, true, default);
        }
        catch (Exception ex)
        {
            Console.WriteLine("alert not sent: " + ex.Message);
        }
    }
}

record Data(List<LMQueueDS> Queues, List<MobileRequestDS> Requests);
