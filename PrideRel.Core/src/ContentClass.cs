/*
 * Three content kinds as enum values: Storylet 0, Quality 1, Event 2.
 */
namespace PrideRel.Core
{
    public enum ContentClass
    {
        Storylet,
        Quality,
        Event
    }
}
