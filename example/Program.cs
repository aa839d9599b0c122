// Writes a ChallengeSaveData to the file named on the command line through DorvaLor, reads the
// file back and prints what came back.
using System;
using System.IO;
using Defiant.Data;

// Anything but exactly one argument prints the usage line to standard error and exits with code 1.
if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
    return 1;
}

// CampfireCardData is declared as CardData but holds a UtilityCardData, so the printout also shows
// whether the subtype survives the trip.
var save = new ChallengeSaveData
{
    Version = 3,
    Timer = 92.5f,
    ChallengeSet = "forest",
    CampfireCardData = new UtilityCardData { Id = "campfire", Title = "Campfire", Difficulty = 1 },
    AdventureData = new AdventureData { LevelIndex = 2, EndEncounterCardPrefab = "boss" },
    StartTime = new DateTime(2026, 12, 25, 9, 0, 0, DateTimeKind.Utc),
    BlockCampfireAccess = true,
};

var model = new DorvaLor();
// File.Create replaces any existing file, and the using block closes it before the same path is
// opened again for reading.
using (FileStream file = File.Create(args[0]))
    model.Serialize(file, save);

ChallengeSaveData back;
// Passing null as the value makes the model create the record itself; the cast needs the result to
// be a ChallengeSaveData.
using (FileStream file = File.OpenRead(args[0]))
    back = (ChallengeSaveData)model.Deserialize(file, null, typeof(ChallengeSaveData));

Console.WriteLine($"Version {back.Version}, timer {back.Timer}, challenge set {back.ChallengeSet}");
Console.WriteLine($"Campfire card: {back.CampfireCardData.GetType().Name} {back.CampfireCardData.Id} \"{back.CampfireCardData.Title}\", difficulty {back.CampfireCardData.Difficulty}");
Console.WriteLine($"Adventure: level {back.AdventureData.LevelIndex}, end encounter {back.AdventureData.EndEncounterCardPrefab}");
Console.WriteLine($"Started {back.StartTime:u}, campfire access blocked: {back.BlockCampfireAccess}");
return 0;
