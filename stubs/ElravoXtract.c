/* A plain stand-in for the Elravo:Xtract native runtime, which can't be had here. It exports the
 * entry points that Capi binds, doing their work on state of its own: member traversal filters kept
 * per handle, and objects with a recorded parent. The Stand* functions are its set-up and read-back,
 * which the real engine gets from loaded content and from running a traversal. */
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t ObjectId; uint8_t Type; uint8_t Pad[3]; } Reference;

enum { ClassMember, TemplateMember };
typedef struct { int Kind; uint16_t Id; char *Name; } Entry;
typedef struct { Entry *Items; size_t Count; } EntrySet;
typedef struct { EntrySet Includes, Excludes; bool IncludeAll; } Traversal;
typedef struct { Reference Object, Parent; } ParentRecord;

static Traversal *traversals;
static size_t traversalCount;
static ParentRecord *parents;
static size_t parentCount;

/* Handles count from 1, so that 0 and any handle never made are unknown. */
static Traversal *Find(intptr_t aHandle)
{
    return aHandle > 0 && (size_t)aHandle <= traversalCount ? &traversals[aHandle - 1] : NULL;
}

static Entry *Lookup(EntrySet *aSet, int aKind, uint16_t aId, const char *aName)
{
    for (size_t i = 0; i < aSet->Count; i++)
        if (aSet->Items[i].Kind == aKind && aSet->Items[i].Id == aId && strcmp(aSet->Items[i].Name, aName) == 0)
            return &aSet->Items[i];
    return NULL;
}

static EntrySet *Select(intptr_t aHandle, const char *aName, bool aExcludes)
{
    Traversal *t = Find(aHandle);
    return t && aName ? (aExcludes ? &t->Excludes : &t->Includes) : NULL;
}

static void Add(intptr_t aHandle, bool aExcludes, int aKind, uint16_t aId, const char *aName)
{
    EntrySet *set = Select(aHandle, aName, aExcludes);
    if (!set || Lookup(set, aKind, aId, aName))
        return;
    set->Items = realloc(set->Items, (set->Count + 1) * sizeof(Entry));
    set->Items[set->Count++] = (Entry){ aKind, aId, strdup(aName) };
}

static void Remove(intptr_t aHandle, bool aExcludes, int aKind, uint16_t aId, const char *aName)
{
    EntrySet *set = Select(aHandle, aName, aExcludes);
    Entry *e = set ? Lookup(set, aKind, aId, aName) : NULL;
    if (!e)
        return;
    free(e->Name);
    *e = set->Items[--set->Count];
}

void ArtMemberTraverseIncludeClassMember(intptr_t aHandle, uint16_t aClassId, const char *aName) { Add(aHandle, false, ClassMember, aClassId, aName); }
void ArtMemberTraverseIncludeTemplateMember(intptr_t aHandle, uint16_t aTemplateId, const char *aName) { Add(aHandle, false, TemplateMember, aTemplateId, aName); }
void ArtMemberTraverseRemoveIncludedClassMember(intptr_t aHandle, uint16_t aClassId, const char *aName) { Remove(aHandle, false, ClassMember, aClassId, aName); }
void ArtMemberTraverseRemoveIncludedTemplateMember(intptr_t aHandle, uint16_t aTemplateId, const char *aName) { Remove(aHandle, false, TemplateMember, aTemplateId, aName); }
void ArtMemberTraverseExcludeClassMember(intptr_t aHandle, uint16_t aClassId, const char *aName) { Add(aHandle, true, ClassMember, aClassId, aName); }
void ArtMemberTraverseExcludeTemplateMember(intptr_t aHandle, uint16_t aTemplateId, const char *aName) { Add(aHandle, true, TemplateMember, aTemplateId, aName); }
void ArtMemberTraverseRemoveExcludedClassMember(intptr_t aHandle, uint16_t aClassId, const char *aName) { Remove(aHandle, true, ClassMember, aClassId, aName); }
void ArtMemberTraverseRemoveExcludedTemplateMember(intptr_t aHandle, uint16_t aTemplateId, const char *aName) { Remove(aHandle, true, TemplateMember, aTemplateId, aName); }

void ArtMemberTraverseIncludeAllMembers(intptr_t aHandle)
{
    Traversal *t = Find(aHandle);
    if (t)
        t->IncludeAll = true;
}

void ArtMemberTraverseClearExcludes(intptr_t aHandle)
{
    Traversal *t = Find(aHandle);
    if (!t)
        return;
    for (size_t i = 0; i < t->Excludes.Count; i++)
        free(t->Excludes.Items[i].Name);
    t->Excludes.Count = 0;
}

static bool Same(const Reference *a, const Reference *b)
{
    return a->ObjectId == b->ObjectId && a->Type == b->Type;
}

static ParentRecord *RecordOf(const Reference *aObject)
{
    for (size_t i = 0; i < parentCount; i++)
        if (Same(&parents[i].Object, aObject))
            return &parents[i];
    return NULL;
}

bool ArtIsParentOf(const Reference *aParent, const Reference *aChild)
{
    const ParentRecord *r = RecordOf(aChild);
    return r && Same(&r->Parent, aParent);
}

bool ArtIsChildOf(const Reference *aChild, const Reference *aParent)
{
    return ArtIsParentOf(aParent, aChild);
}

bool ArtIsSiblingOf(const Reference *aSibling1, const Reference *aSibling2)
{
    const ParentRecord *r1 = RecordOf(aSibling1), *r2 = RecordOf(aSibling2);
    return r1 && r2 && !Same(aSibling1, aSibling2) && Same(&r1->Parent, &r2->Parent);
}

/* Set-up and read-back. */

intptr_t StandCreateTraversal(void)
{
    traversals = realloc(traversals, (traversalCount + 1) * sizeof(Traversal));
    traversals[traversalCount++] = (Traversal){ 0 };
    return (intptr_t)traversalCount;
}

bool StandVisits(intptr_t aHandle, bool aTemplateMember, uint16_t aId, const char *aName)
{
    Traversal *t = Find(aHandle);
    int kind = aTemplateMember ? TemplateMember : ClassMember;
    return t && aName && (t->IncludeAll || Lookup(&t->Includes, kind, aId, aName)) && !Lookup(&t->Excludes, kind, aId, aName);
}

void StandSetParent(const Reference *aObject, const Reference *aParent)
{
    ParentRecord *r = RecordOf(aObject);
    if (!r)
    {
        parents = realloc(parents, (parentCount + 1) * sizeof(ParentRecord));
        r = &parents[parentCount++];
    }
    *r = (ParentRecord){ *aObject, *aParent };
}
