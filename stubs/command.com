#!/bin/sh
# Stand-in for the DOS console command.com, which this machine doesn't have: opens a terminal
# (xterm) in the current folder.
exec xterm "$@"
