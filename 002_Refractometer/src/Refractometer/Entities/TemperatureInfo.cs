/*
 * Manages colour slots per substance type. Each TemperatureInfo holds one TemperatureItem per
 * EnumColors value. Take hands out the first free slot, Release frees a slot and Occupy claims
 * one. TemperatureManager keeps at most one TemperatureInfo per byte type, so callers Add a type
 * before Get returns anything for it.
 */
using Refractometer.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Refractometer.Entities
{
    /// <summary>
    /// Index is the slot's position in the order that Enum.GetValues returns, and it is the key
    /// Release and Occupy match on.
    /// </summary>
    public class TemperatureItem
    {
        public int Index { get; set; }
        public EnumColors Color { get; set; }
        public bool IsAvailable { get; set; }
    }
    public class TemperatureInfo
    {
        /// <summary>
        /// WuzhiType
        /// </summary>
        public byte WuZhi { get; set; }
        /// <summary>
        /// 集合
        /// </summary>
        public List<TemperatureItem> TemperatureCollection = new List<TemperatureItem>();
        public TemperatureInfo()
        {
            Generate();
        }
        public void Generate()
        {
            // Replaces the whole collection, so any taken slots become available again.
            TemperatureCollection = Enum.GetValues(typeof(EnumColors))
                                    .Cast<EnumColors>()
                                    .Select((color, index) => new TemperatureItem
                                    {
                                        Index = index,
                                        Color = color,
                                        IsAvailable = true
                                    })
                                    .ToList();
        }
        public bool Take(out TemperatureItem temperatureItem)
        {
            // Picks the first free slot in list order and marks it taken. When all slots are
            // taken, it returns false with a null out value.
            temperatureItem = TemperatureCollection.FirstOrDefault(x => x.IsAvailable);
            if (temperatureItem != null)
            {
                temperatureItem.IsAvailable = false;
                return true;
            }
            return false;
        }
        public bool Release(TemperatureItem temperatureItem)
        {
            // Matching is by Index, not by reference, so an item with the same Index from another
            // TemperatureInfo also frees this slot.
            TemperatureItem item = TemperatureCollection.FirstOrDefault(x => x.Index == temperatureItem.Index);
            if (item != null)
            {
                item.IsAvailable = true;
                return true;
            }
            return false;
        }
        public bool Occupy(TemperatureItem temperatureItem)
        {
            // Marks a known slot as taken even if it is already taken, and returns false only when
            // no slot has that Index.
            TemperatureItem item = TemperatureCollection.FirstOrDefault(x => x.Index == temperatureItem.Index);
            if (item != null)
            {
                item.IsAvailable = false;
                return true;
            }
            return false;
        }
        public void ReleaseAll()
        {
            TemperatureCollection?.ForEach(x =>
            {
                x.IsAvailable = true;
            });
        }
    }
    public class TemperatureManager
    {
        private List<TemperatureInfo> TemperatureInfoCollect { get; set; } = new List<TemperatureInfo>();
        public TemperatureManager()
        {

        }
        public bool Add(byte WuzhiType)
        {
            // A duplicate type returns false and keeps the existing TemperatureInfo with its slot
            // states.
            if (TemperatureInfoCollect.Any(x => x.WuZhi == WuzhiType))
            {
                return false;
            }
            else
            {
                TemperatureInfoCollect.Add(new TemperatureInfo { WuZhi = WuzhiType });
                return true;
            }
        }
        public bool Remove(byte WuzhiType)
        {
            // Find returns null for an unknown type, and Remove(null) then returns false.
            return TemperatureInfoCollect.Remove(TemperatureInfoCollect.Find(x => x.WuZhi == WuzhiType));
        }
        public TemperatureInfo Get(byte WuzhiType)
        {
            // Returns null when the type was never added.
            return TemperatureInfoCollect.Find(x => x.WuZhi == WuzhiType);
        }
        public void ReleaseAll()
        {
            // Frees every slot of every type but keeps the registered types.
            TemperatureInfoCollect.ForEach(x => x.ReleaseAll());
        }
    }
}
