#!/bin/sh
# Stand-in for the outside programs of practical exercises (OpenOffice, a browser, NetBeans), which
# are not driven here: it keeps the file it was started on open until it is ended. The learner (or a
# test) edits that file meanwhile.
exec tail -f "$1" > /dev/null
