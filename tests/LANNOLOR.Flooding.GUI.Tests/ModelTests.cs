/*
 * Checks the list and container rules the editors rely on, without any window. These cover the
 * change events of a Location2D list, moves at its ends, the ids and names of new items, and the
 * domain type event. Record subscribes to a list's ListDataChanged, asserts that each event comes
 * from that list, and collects the events in order for the test to inspect.
 */
using System.Collections.Generic;
using System.Linq;
using LANNOLOR.Flooding.GUI.DataModel;
using LANNOLOR.Flooding.Interface.DataModule;
using Xunit;

namespace LANNOLOR.Flooding.GUI.Tests
{
    /// <summary>
    /// The rules of the model's lists and container that the editors rest on.
    /// </summary>
    public class ModelTests
    {
        private static List<FloodingDataChangedEventArgs> Record(ISimpleList<ILocation2D> list)
        {
            var events = new List<FloodingDataChangedEventArgs>();
            // The handler stays attached, so events raised after the first assertions are still
            // collected into the same list.
            list.ListDataChanged += (sender, e) =>
            {
                Assert.Same(list, sender);
                events.Add(e);
            };
            return events;
        }

        [Fact]
        public void ListTellsEachChangeOnceWithTheItemAndItsDetails()
        {
            var list = Location2D.NewList();
            var first = list.AddNew();
            var second = list.AddNew();
            var events = Record(list);

            // Setting X to 5 twice gives a single Edit event, and the removal then reports Remove
            // for first. second moves from index 1 to index 0.
            second.X = 5;
            second.X = 5;
            list.Remove(first);

            Assert.Equal(new[] { FloodingDataChangedAction.Edit, FloodingDataChangedAction.Remove }, events.Select(e => e.Action).ToArray());
            Assert.Same(second, events[0].AffectedInstanceInfo.Instance);
            Assert.Equal(FloodingDataChangedAction.PropertyChanged, events[0].AffectedInstanceInfo.Details.Action);
            Assert.Equal("X", events[0].AffectedInstanceInfo.Details.Name);
            Assert.Same(first, events[1].AffectedInstanceInfo.Instance);
            Assert.Equal(0, list.GetIndexOf(second.Id));
            Assert.Equal(-1, list.GetIndexOf(first.Id));

            // A removed item is no longer followed, so editing it adds no event.
            first.X = 1;
            Assert.Equal(2, events.Count);
        }

        [Fact]
        public void MovesAtTheEndsDoNothingAndOthersTellTheOldIndex()
        {
            var list = Location2D.NewList();
            var items = new[] { list.AddNew(), list.AddNew(), list.AddNew() };
            var events = Record(list);

            // MoveUp of index 0 and MoveDown of the last index raise nothing. MoveUp(2) swaps
            // items 1 and 2, and its event carries the old index 2 as the Instance.
            list.MoveUp(0);
            list.MoveDown(2);
            Assert.Empty(events);

            list.MoveUp(2);
            Assert.Equal(new[] { items[0], items[2], items[1] }, list.ToArray());
            Assert.Equal(FloodingDataChangedAction.MoveUp, events.Single().Action);
            Assert.Equal(2, (int)events.Single().AffectedInstanceInfo.Instance);
        }

        [Fact]
        public void NewItemsGetFreshIdsAndUniqueNames()
        {
            var list = Location2D.NewList();
            // With "Location 2" taken, CreateItemObj names its item "Location 3" without adding
            // it, so Count stays 1, and a given string becomes the new item's Id.
            list.AddNew().Name = "Location 2";
            var created = list.CreateItemObj(null);
            var named = list.CreateItemObj("given");

            Assert.Equal(1, list.Count);
            Assert.Equal("Location 3", created.Name);
            Assert.Equal("given", named.Id);
            Assert.False(string.IsNullOrEmpty(created.Id));
            Assert.False(list.IsUniqueName("Location 2"));
            Assert.True(list.IsUniqueName("Location 3"));
        }

        [Fact]
        public void DomainTypeChangeIsToldOnceAndTheTypesHaveNames()
        {
            var container = new FloodingDataContainer();
            int told = 0;
            container.Domain2DTypeChanged += (s, e) => told++;

            // Setting the same value again raises no second event. The domain value map has names
            // for the four types keyed 1 to 4.
            container.Domain2DType = 4;
            container.Domain2DType = 4;

            Assert.Equal(1, told);
            Assert.Equal(new[] { 1, 2, 3, 4 }, container.GetDomainValueStrings("IFloodingDataContainerDomain2DType").Keys);
        }
    }
}
