using System;
using System.Collections.Generic;

/// <summary>
/// The player's state as the server's playerinfo sends it; the members start empty so the
/// one-second tick can run before it arrives.
/// </summary>
[Serializable]
public class GameData
{
    public bool guest;
    public WeChatData wechat = new WeChatData();
    public Player player = new Player();
    public Plant plant = new Plant();
    public Pool pool = new Pool();
    public Needtime needtime = new Needtime();
    public Vip vip = new Vip();
}

/// <summary>
/// Coins and stamina; setting either raises its change event so the screen refreshes.
/// </summary>
[Serializable]
public class Player
{
    private int _coin;
    private int _sprite;

    public event Action playerCoinChange;
    public event Action playerWaterChange;
    public event Action playerSpriteChange;

    public int coin
    {
        get { return _coin; }
        set
        {
            _coin = value;
            playerCoinChange?.Invoke();
        }
    }

    public int sprite
    {
        get { return _sprite; }
        set
        {
            _sprite = value;
            playerSpriteChange?.Invoke();
        }
    }
}

/// <summary>
/// type 0 is no plant, negative a low-grade and positive a high-grade seed; time is the seconds
/// left to harvest. Setting the grade raises plantGradeChange.
/// </summary>
[Serializable]
public class Plant
{
    private int _grade;

    public event Action plantGradeChange;

    public int type;
    public int time;

    public int grade
    {
        get { return _grade; }
        set
        {
            _grade = value;
            plantGradeChange?.Invoke();
        }
    }
}

/// <summary>
/// The kettle and the reservoir; time is the seconds left of a speed-up. Setting the kettle
/// raises poolKettleChange.
/// </summary>
[Serializable]
public class Pool
{
    private int _kettle;

    public event Action poolKettleChange;

    public int contain;
    public int speed;
    public int time;

    public int kettle
    {
        get { return _kettle; }
        set
        {
            _kettle = value;
            poolKettleChange?.Invoke();
        }
    }
}

[Serializable]
public class Needtime
{
    public int everyhour;
    public int rabbit;
}

[Serializable]
public class Vip
{
}

[Serializable]
public class GameConfig
{
    public object plantproperty;
    public object waterproperty;
}

[Serializable]
public class PlantProperty
{
}

/// <summary>
/// One grade of a plant: the water it needs to grow (9999 when ripe) and what its harvest pays.
/// type is -1 for the low-grade and 1 for the high-grade seeds.
/// </summary>
[Serializable]
public class WaterProperty
{
    public int type;
    public int grade;
    public int needwater;
    public int rewardcoin;
    public int rewardwater;
}

[Serializable]
public class VipProperty
{
    public int vipeveryday;
    public int plantneed;
}

[Serializable]
public class EveryDayProperty
{
    public int daycoin;
}

[Serializable]
public class WaterPropertyCallback
{
    public List<WaterProperty> property;
}

[Serializable]
public class VipPropertyCallback
{
    public List<VipProperty> property;
}

[Serializable]
public class EveryDayPropertyCallback
{
    public List<EveryDayProperty> property;
}

[Serializable]
public class SpriteChange
{
    public int sprite;
    public int spritechanged;
}

[Serializable]
public class CoinChange
{
    public int coin;
    public int coinchanged;
}
