/*
 * Serializable record of one ammo type: its projectile prefab, how many are held and the carry
 * limit, set by the constructor or the inspector.
 */
using System;
using UnityEngine;

namespace Player
{
    [Serializable]
    public class AmmoBag
    {
        public ProjectileBase projectilePrefab;
        public int haveCount;
        public int maxCarryCount;
        
        public AmmoBag (ProjectileBase _projectilePrefab, int _haveCount, int _maxCarryCount)
        {
            projectilePrefab = _projectilePrefab;
            haveCount = _haveCount;
            maxCarryCount = _maxCarryCount;
        }
    }
}
