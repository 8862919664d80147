/*
 * Creates drag-race cars for a player and an opponent through the injected factory and asset
 * manager. CreateCars loads the prefabs, builds both cars and marks the player's car. It then
 * unloads their customization resources, forces garbage collection and unused-asset unloading, and
 * passes both cars to the callback. CreateCar builds one player car without that cleanup.
 */
using System;
using PlayerCar = EVTELIX.PlayerCars.PlayerCar;
using UnityEngine;

public class RaceCarCreator : InjectTarget
{
    [Inject]
    private CarFactory carFactory;
    [Inject]
    private CarAssetManager carAssetManager;

    private CarDragRace prefab1;
    private CarDragRace prefab2;
    private PlayerCar playerCar;
    private PlayerCar opponentCar;
    private Action<CarDragRace, CarDragRace> onCreate;

    public void CreateCars(PlayerCar player, PlayerCar opponent, Action<CarDragRace, CarDragRace> callback)
    {
        this.onCreate = callback;
        playerCar = player;
        opponentCar = opponent;
        prefab1 = carAssetManager.LoadRaceCarPrefab(playerCar.AssetName);
        // Equal asset names reuse the loaded prefab, so it is loaded only once.
        prefab2 = (playerCar.AssetName.Equals(opponentCar.AssetName)) ? prefab1 : carAssetManager.LoadRaceCarPrefab(opponentCar.AssetName);
        PrepareCars();
    }

    private void PrepareCars()
    {
        CarDragRace raceCar = carFactory.CreateCarDragRace(playerCar, prefab1);

        raceCar.notifyAsPlayerCar();

        CarDragRace raceCarOpponent = carFactory.CreateCarDragRace(opponentCar, prefab2);

        // Cleared before cleanup so these fields no longer hold the prefabs when unused assets are
        // unloaded.
        prefab1 = null;
        prefab2 = null;

        CleanupMemory(raceCar, raceCarOpponent);

        onCreate(raceCar, raceCarOpponent);
    }

    private void CleanupMemory(CarDragRace raceCar, CarDragRace raceCarOpponent)
    {
        raceCar.UnloadCustomizationResources();
        raceCarOpponent.UnloadCustomizationResources();
        GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    public CarDragRace CreateCar(PlayerCar player)
    {
        CarDragRace prefab = carAssetManager.LoadRaceCarPrefab(player.AssetName);
        CarDragRace raceCar = carFactory.CreateCarDragRace(player, prefab);
        raceCar.notifyAsPlayerCar();
        return raceCar;
    }
}
